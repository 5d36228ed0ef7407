using System;
using System.Linq;
using System.Net;
using System.Text;

using CutilDotNet.Properties;
using CutilDotNet.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CutilDotNet.Sustainability
{
    /// <summary>
    /// Requests to the Oekobaudat web API (resource URL in Properties.Resources.URL_oekobaudat).
    /// Every request returns the parsed JSON answer, or null when it fails.
    /// </summary>
    public static class OekobaudatWebAPI
    {
        private static EPDDataStock latestDataStock;

        /// <summary>
        /// The newest data stock of the server (greatest short name). Kept once found; while the
        /// server cannot be reached it is an empty data stock.
        /// </summary>
        public static EPDDataStock LatestDataStock
        {
            get
            {
                if (latestDataStock == null)
                    latestDataStock = OekobaudatJsonParser.ParseDataStocks(GetDataStocks())
                        .OrderBy(ds => ds.ShortName, StringComparer.Ordinal).LastOrDefault();
                return latestDataStock ?? new EPDDataStock();
            }
        }

        public static JObject GetDataStocks()
        {
            return Get("datastocks?format=json");
        }

        public static JObject GetAllAvailableEPDs(string datastock)
        {
            return Get("datastocks/" + Uri.EscapeDataString(datastock ?? "") + "/processes?format=json&startIndex=0&pageSize=100000");
        }

        public static JObject GetEpdJson(string uuid, string datastock)
        {
            return Get("datastocks/" + Uri.EscapeDataString(datastock ?? "") + "/processes/" + Uri.EscapeDataString(uuid) + "?format=json&view=extended");
        }

        private static JObject Get(string request)
        {
            try
            {
                using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                    return JObject.Parse(client.DownloadString(Resources.URL_oekobaudat + request));
            }
            catch (Exception ex) when (ex is WebException || ex is JsonException)
            {
                AppLogging.LogInfo(ex.ToString());
                return null;
            }
        }
    }
}
