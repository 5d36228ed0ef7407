using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CutilDotNet.Sustainability
{
    /// <summary>
    /// Reads the JSON answers of the Oekobaudat web API: lists of processes and data stocks, and
    /// process data sets (ILCD with the EPD extension).
    /// </summary>
    public static class OekobaudatJsonParser
    {
        public static List<string> ParseEpdGuidList(JObject j)
        {
            return j?["data"]?.Select(p => (string)p["uuid"]).Where(uuid => !string.IsNullOrEmpty(uuid)).ToList() ?? new List<string>();
        }

        public static List<EPDDataStock> ParseDataStocks(JObject j)
        {
            return j?["dataStock"]?.Select(ds => new EPDDataStock
            {
                Uuid = (string)ds["uuid"] ?? string.Empty,
                ShortName = (string)ds["shortName"] ?? string.Empty,
                Name = (string)ds["name"] ?? string.Empty
            }).ToList() ?? new List<EPDDataStock>();
        }

        /// <summary>
        /// Parses the JSON text as stored in the database; null if it is no EPD.
        /// </summary>
        public static EPD ParseEpd(string json, string datastock)
        {
            if (string.IsNullOrEmpty(json))
                return null;
            try
            {
                return ParseEpd(JObject.Parse(json), datastock, false);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        /// <summary>
        /// With keepJson the JSON text is kept in FullJson for storing it in the database. Null if
        /// the data set has no uuid.
        /// </summary>
        public static EPD ParseEpd(JObject j, string datastock, bool keepJson)
        {
            JToken info = j?["processInformation"]?["dataSetInformation"];
            string uuid = (string)info?["UUID"];
            if (string.IsNullOrEmpty(uuid))
                return null;

            JToken ownership = j["administrativeInformation"]?["publicationAndOwnership"];
            JToken time = j["processInformation"]["time"];
            EPD epd = new EPD(EPDDataSourceDotNet.Oekobaudat, datastock)
            {
                UUID = uuid,
                NameDE = ByLanguage(info["name"]?["baseName"], "de"),
                NameEN = ByLanguage(info["name"]?["baseName"], "en"),
                Category = string.Join(" / ", (info["classificationInformation"]?["classification"]?.FirstOrDefault()?["class"] ?? new JArray())
                    .OrderBy(c => (int?)c["level"] ?? 0).Select(c => (string)c["value"])),
                Version = (string)ownership?["dataSetVersion"],
                ReferenceYear = (string)time?["referenceYear"],
                FullJson = keepJson ? j.ToString(Formatting.None) : null,
                Infos = new Dictionary<string, string>(),
                Indicators = new Dictionary<string, Dictionary<string, double>>(StringComparer.OrdinalIgnoreCase)
            };

            AddInfo(epd, EPDDefinesDotNet.Owner, ByLanguage(ownership?["referenceToOwnershipOfDataSet"]?["shortDescription"], "de", "en"));
            AddInfo(epd, EPDDefinesDotNet.Type, (string)j["modellingAndValidation"]?["LCIMethodAndAllocation"]?["typeOfDataSet"]);
            AddInfo(epd, EPDDefinesDotNet.ValidUntil, (string)time?["dataSetValidUntil"]);
            AddInfo(epd, EPDDefinesDotNet.LastUpdate, ParseTimeStamp(j["administrativeInformation"]?["dataEntryBy"]?["timeStamp"]));

            foreach (JToken exchange in j["exchanges"]?["exchange"] ?? new JArray())
            {
                if ((bool?)exchange["referenceFlow"] == true)
                {
                    JToken density = exchange["materialProperties"]?.FirstOrDefault(p => ((string)p["name"] ?? "").IndexOf("density", StringComparison.OrdinalIgnoreCase) >= 0);
                    AddInfo(epd, EPDDefinesDotNet.GrossDensity, (string)density?["value"]);
                }
                else
                    AddIndicator(epd, exchange["referenceToFlowDataSet"], exchange["other"]);
            }
            foreach (JToken result in j["LCIAResults"]?["LCIAResult"] ?? new JArray())
                AddIndicator(epd, result["referenceToLCIAMethodDataSet"], result["other"]);

            return epd;
        }

        private static void AddInfo(EPD epd, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
                epd.Infos[name] = value;
        }

        /// <summary>
        /// The indicator is named by the abbreviation in brackets at the end of its description,
        /// e.g. "Global Warming Potential - total (GWP-total)", or by the whole description. The
        /// values per module are the "anies" of "other"; the first value of a module counts.
        /// </summary>
        private static void AddIndicator(EPD epd, JToken reference, JToken other)
        {
            string description = ByLanguage(reference?["shortDescription"], "en", "de");
            if (string.IsNullOrEmpty(description))
                return;
            Match abbreviation = Regex.Match(description, @"\(([^()]+)\)\s*$");
            string name = abbreviation.Success ? abbreviation.Groups[1].Value.Trim() : description.Trim();

            Dictionary<string, double> modules = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
            foreach (JToken any in other?["anies"] ?? new JArray())
            {
                string module = (string)any["module"];
                if (!string.IsNullOrEmpty(module) && !modules.ContainsKey(module) &&
                    double.TryParse((string)any["value"], NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
                    modules[module] = value;
            }
            if (modules.Count > 0 && !epd.Indicators.ContainsKey(name))
                epd.Indicators[name] = modules;
        }

        /// <summary>
        /// The text in the first of the languages found, else the first text.
        /// </summary>
        private static string ByLanguage(JToken texts, params string[] languages)
        {
            if (texts == null || texts.Type != JTokenType.Array)
                return null;
            foreach (string language in languages)
            {
                JToken text = texts.FirstOrDefault(t => (string)t["lang"] == language);
                if (text != null)
                    return (string)text["value"];
            }
            return languages.Length > 1 ? (string)texts.FirstOrDefault()?["value"] : null;
        }

        /// <summary>
        /// A time stamp in milliseconds since 1970 or as date text, given as yyyy-MM-dd.
        /// </summary>
        private static string ParseTimeStamp(JToken timeStamp)
        {
            if (timeStamp == null)
                return null;
            if (timeStamp.Type == JTokenType.Integer)
                return DateTimeOffset.FromUnixTimeMilliseconds((long)timeStamp).UtcDateTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            if (timeStamp.Type == JTokenType.Date)
                return ((DateTime)timeStamp).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            return DateTime.TryParse((string)timeStamp, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date)
                ? date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : null;
        }
    }
}
