using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using CutilDotNet.Helper;
using CutilDotNet.Types;

namespace CutilDotNet.Sustainability
{
    /// <summary>
    /// One EPD (environmental product declaration). Read from the database without its JSON it
    /// holds only uuid, names, category and version; parsed from its JSON it holds all attributes
    /// and the indicator values per life cycle module.
    /// </summary>
    public class EPD
    {
        /// <summary>
        /// The attributes known without the full data.
        /// </summary>
        private static readonly HashSet<string> BaseAttributes = new HashSet<string>
        {
            EPDDefinesDotNet.Name, EPDDefinesDotNet.Category, EPDDefinesDotNet.Uuid, EPDDefinesDotNet.Version
        };

        public EPD(EPDDataSourceDotNet source, string dataStock)
        {
            Source = source;
            DataStock = dataStock;
        }

        public EPDDataSourceDotNet Source { get; }

        public string DataStock { get; set; }

        public string UUID { get; set; }

        public string NameDE { get; set; }

        public string NameEN { get; set; }

        public string Category { get; set; }

        public string Version { get; set; }

        public string ReferenceYear { get; set; }

        /// <summary>
        /// The JSON text as it is written to the database.
        /// </summary>
        public string FullJson { get; set; }

        /// <summary>
        /// Further attributes (owner, type, dates, gross density) by EPDDefinesDotNet name; null
        /// until the full data is parsed.
        /// </summary>
        internal Dictionary<string, string> Infos { get; set; }

        /// <summary>
        /// Values by indicator abbreviation and module ("A1-A3", "C3", ...).
        /// </summary>
        internal Dictionary<string, Dictionary<string, double>> Indicators { get; set; }

        /// <summary>
        /// The name in the program's language (German for "de", else English), or the other one
        /// when that is empty.
        /// </summary>
        public string NameByLa
        {
            get
            {
                bool german = string.IsNullOrEmpty(Cutil.HD_LA) || Cutil.HD_LA.StartsWith("de", StringComparison.OrdinalIgnoreCase);
                string name = german ? NameDE : NameEN;
                return string.IsNullOrEmpty(name) ? (german ? NameEN : NameDE) : name;
            }
        }

        public string GetNameDEForDB()
        {
            return OekobaudatDBInterface.EscapeSql(NameDE);
        }

        public string GetNameENForDB()
        {
            return OekobaudatDBInterface.EscapeSql(NameEN);
        }

        public string GetFullJsonForDB()
        {
            return OekobaudatDBInterface.EscapeSql(FullJson);
        }

        public bool IsLoaded(string attrName)
        {
            return Indicators != null || BaseAttributes.Contains(attrName);
        }

        public ErrorType GetEPDInfo(string attrName, out string attrValue, LifeCyclePhaseDotNet phase, string conversionUnit)
        {
            switch (attrName)
            {
                case EPDDefinesDotNet.Name: attrValue = NameByLa; break;
                case EPDDefinesDotNet.Category: attrValue = Category; break;
                case EPDDefinesDotNet.Uuid: attrValue = UUID; break;
                case EPDDefinesDotNet.Version: attrValue = Version; break;
                case EPDDefinesDotNet.ReferenceYear: attrValue = ReferenceYear; break;
                default:
                    attrValue = null;
                    if (Infos != null && Infos.TryGetValue(attrName, out string info))
                        attrValue = info;
                    else if (GetEPDInfo(attrName, out double value, phase, conversionUnit) == ErrorType.OK)
                        attrValue = StringHelper.DoubleToString(value, 0, -1);
                    break;
            }
            return attrValue == null ? ErrorType.E_NOT_FOUND : ErrorType.OK;
        }

        /// <summary>
        /// Indicator values are per reference unit of the EPD, the only conversion offered.
        /// </summary>
        public ErrorType GetEPDInfo(string attrName, out double attrValue, LifeCyclePhaseDotNet phase, string conversionUnit)
        {
            attrValue = 0.0;
            if (!string.IsNullOrEmpty(conversionUnit) && conversionUnit != "reference")
                return ErrorType.E_ILL_PARAM;

            if (Indicators != null && attrName != null && Indicators.TryGetValue(attrName, out Dictionary<string, double> modules))
                return GetModuleValue(modules, phase, out attrValue) ? ErrorType.OK : ErrorType.E_NOT_FOUND;

            string text = attrName == EPDDefinesDotNet.ReferenceYear ? ReferenceYear : null;
            if (text == null && Infos != null && attrName != null)
                Infos.TryGetValue(attrName, out text);
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out attrValue) ? ErrorType.OK : ErrorType.E_NOT_FOUND;
        }

        /// <summary>
        /// A1to3 is the declared module "A1-A3" or else the sum of A1, A2 and A3; sum adds all
        /// modules but D (beyond the system boundary), taking A1-A3 in place of its parts.
        /// </summary>
        private static bool GetModuleValue(Dictionary<string, double> modules, LifeCyclePhaseDotNet phase, out double value)
        {
            value = 0.0;
            string[] parts = { "A1", "A2", "A3" };
            switch (phase)
            {
                case LifeCyclePhaseDotNet.none:
                case LifeCyclePhaseDotNet.undefined:
                    return false;
                case LifeCyclePhaseDotNet.A1to3:
                    if (modules.TryGetValue("A1-A3", out value))
                        return true;
                    value = parts.Where(modules.ContainsKey).Sum(p => modules[p]);
                    return parts.Any(modules.ContainsKey);
                case LifeCyclePhaseDotNet.sum:
                    bool combined = modules.ContainsKey("A1-A3");
                    value = modules.Where(m => m.Key != "D" && !(combined && parts.Contains(m.Key))).Sum(m => m.Value);
                    return modules.Count > 0;
                default:
                    return modules.TryGetValue(phase.ToString(), out value);
            }
        }
    }
}
