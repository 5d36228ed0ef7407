/*
 * Collects environmental product declaration values for an object: a comma-separated setting
 * string selects indicators, and for an attribute pair naming the EPD and its data source,
 * GetValues asks the chosen provider for every selected indicator in every life-cycle phase. Each
 * indicator is resolved through the string constants of EPDDefinesDotNet and fetched either as a
 * number with unit or as text. Results, empty ones included, are cached per instance under a
 * source-and-EPD key, so a repeated request for that key does not reach the provider again.
 * EpdValue and EpdValueList carry the results and build their normalized data names through Util.
 */
using CutilDotNet.Sustainability;
using CutilDotNet.Types;
using CutilDotNet.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ArCalcCad.ExportData
{
    public class Sustainability
    {
        #region Properties
        private static EPDDataSourceDotNet GetSource(CadMatProdMappingSourceMod source) { return GetSource(source?.Id ?? 0); }
        /// <summary>
        /// Only source id 1 selects the connector; any other id, including the 0 used when no
        /// mapping is given, selects the local catalogues.
        /// </summary>
        private static EPDDataSourceDotNet GetSource(int dbSource)
        {
            //Local = Kataloge;Connector = API
            return dbSource == 1 ? EPDDataSourceDotNet.Connector : EPDDataSourceDotNet.Local;
        }
        private static EPDDataSourceDotNet GetSource(CadObjectAttributeMod source)
        {
            // A missing attribute falls back to local; otherwise the mapping found for the
            // attribute and value ids decides, and a null mapping goes through the id-0 path and
            // also ends up local.
            return source == null ? EPDDataSourceDotNet.Local : GetSource(CadMatProdMappingSourceBroker.Get(source.AttributeId, source.AttributeValId));
        }
        private EPDDataProvider Provider(EPDDataSourceDotNet source)
        {
            //Liefert null bei Kein-Catalog (-1) oder allen Problemen mit DataProvider.
            return EPDDataProvider.GetDataProvider(source);
        }

        /// <summary>
        /// Indikator in String
        /// </summary>
        private List<string> Filter { get; } = new List<string>();

        /// <summary>
        /// Die Cache ist hier logischerweise, da neue Instanz für jeden Export.
        /// </summary>
        private Dictionary<string, EpdValueList> EPDValueCache { get; } = new Dictionary<string, EpdValueList>();
        #endregion

        #region Member
        public Sustainability(string filter)
        {
            //null: No filter
            CreateFilter(filter);
        }


        /// <summary>
        /// Indikatoren aus Setting-String extrahieren.
        /// </summary>
        /// <param name="filter"></param>
        private void CreateFilter(string filter)
        {
            // A null or empty setting leaves the filter empty, which makes every later GetValues
            // call return false.
            if (string.IsNullOrEmpty(filter))
            {
                return;
            }
            string[] filterList = filter.Split(new char[] { ',' });
            // A "*" anywhere in the list overrides the other entries and selects every indicator.
            if (filterList.Contains("*"))
            {
                foreach (string item in Enum.GetNames(typeof(EPDIndicatorDotNet)))
                {
                    // Each enum name is mapped to the string constant of the same name in
                    // EPDDefinesDotNet; names without such a constant, or with an empty value, are
                    // skipped.
                    string filterItem = typeof(EPDDefinesDotNet).GetField(item)?.GetValue(null) as string;
                    if (!string.IsNullOrEmpty(filterItem))
                    {
                        Filter.Add(filterItem);
                    }
                }
            }
            else
            {
                // Entries are taken exactly as split, without trimming, so "a, b" keeps the
                // leading space of the second entry when it is later matched.
                Filter.AddRange(filterList);
            }
        }

        /// <summary>
        /// Eigentliche Funktion für die Bestimmung eines einzelnen Wertes aus dem EPD.
        /// </summary>
        /// <param name="epd"></param>
        /// <param name="source"></param>
        /// <param name="indicator">Primär kann ein 'EPDIndicatorDotNet'-Bezeichnung (String) kommen, alternativ auch ein Element vom String-Catalog.</param>
        /// <param name="lifeCycle"></param>
        /// <param name="value"></param>
        /// <param name="unitString"></param>
        /// <param name="formatReal"></param>
        /// <returns></returns>
        private bool GetValue(string epd, EPDDataSourceDotNet source, string indicator, int lifeCycle, out object value, out string unitString, out bool formatReal)
        {
            // Outputs are set first, so every early false return still leaves an empty string
            // value, an empty unit and formatReal false.
            value = string.Empty;
            unitString = string.Empty;
            formatReal = false;
            if (string.IsNullOrEmpty(epd) || Provider(source) == null || string.IsNullOrEmpty(indicator))
            {
                return false;
            }
            string indicatorDefine = null;
            // The indicator is first tried as a field name; if no such field exists it is treated
            // as a constant value and compared with every constant in EPDDefinesDotNet, so both
            // forms end with the field and its string value.
            FieldInfo defineIndicatorElement = typeof(EPDDefinesDotNet).GetField(indicator);
            if (defineIndicatorElement == null)
            {
                //'indicator' is String-Catalog intern Wert - prüfung in Definitions.
                FieldInfo[] defineFields = typeof(EPDDefinesDotNet).GetFields();
                if (defineFields == null || defineFields.Length == 0)
                {
                    return false;
                }
                foreach (var item in defineFields)
                {
                    if (item.GetValue(null) is string itemValue && itemValue == indicator)
                    { 
                        indicatorDefine = itemValue;
                        defineIndicatorElement = item;
                        break; 
                    }
                }
            }
            else
            {
                //'indicator' is esult of 'EPDIndicatorDotNet'-ToString.
                if (defineIndicatorElement.GetValue(null) is string itemValue)
                {
                    indicatorDefine = itemValue;
                }
            }
            if (defineIndicatorElement == null || string.IsNullOrEmpty(indicatorDefine))
            {
                return false;
            }
            ErrorType error = ErrorType.FAILED;
            // Only a field whose name is also an EPDIndicatorDotNet member can be numeric; a
            // numeric indicator is requested as a double and takes its unit from the enum.
            if (Enum.TryParse(defineIndicatorElement.Name, out EPDIndicatorDotNet indicatorEnum))
            {
                // The assignment inside the condition matters: once formatReal is true the text
                // request below is skipped, so a failed numeric request is not retried as text and
                // the method returns false.
                if ((formatReal = indicatorEnum.IsNumeric()))
                {
                    //Hier unterstützt die API momentan keine einzeln-Indikatoren, statt welchen der Provider alle lifeCycle-Werte liefert...
                    if ((error = Provider(source).GetEPDInfo(epd, indicatorDefine, out double valueRes, lifeCycle, "reference")) == ErrorType.SUCCEEDED)
                    {
                        unitString = indicatorEnum.GetUnit();
                        value = valueRes;
                    }
                }
            }
            // Non-numeric indicators and constant-only matches are fetched as text, with no unit.
            if (!formatReal)
            {
                //1) 'indicator' is esult of 'EPDIndicatorDotNet'-ToString. 2) 'indicator' is String-Catalog intern Wert nur für einen get' Aufruf.
                if ((error = Provider(source).GetEPDInfo(epd, indicatorDefine, out string valueRes, lifeCycle, "reference")) == ErrorType.SUCCEEDED)
                {
                    value = valueRes;
                }
            }
            //Hier kein to-string von double oder Üntis - dies passiert erst, wenn der Source-Wert von der Tabelle kommt.
            return error == ErrorType.SUCCEEDED;
        }


        public bool GetValues(CadObjectAttributeMod epd, CadObjectAttributeMod source, out EpdValueList values)
        {
            //With Filter - has no filter - no data.
            if (Filter == null || Filter.Count == 0 || !CreateKey(epd, source, out string cacheKey))
            {
                values = null;
                return false;
            }
            //Cache
            if (EPDValueCache.TryGetValue(cacheKey, out values))
            {
                // A cached list is reused as is; an empty cached list still reports false.
                return values == null ? false : values.Count == 0 ? false : true;
            }

            //Preparations
            EPDDataSourceDotNet epdSource = GetSource(source);
            // When no provider is available nothing is cached, so a later call for the same key
            // tries again.
            if (Provider(epdSource) == null)
            {
                return false;
            }
            // The list carries the EPD link even if no indicator value is found later.
            values = new EpdValueList(Provider(epdSource).GetEPDLink(epd.Value));

            //Calc
            foreach (LifeCyclePhaseDotNet item in Enum.GetValues(typeof(LifeCyclePhaseDotNet)))
            {
                // The phase enum name becomes the life-cycle label stored with each value, while
                // its integer is what the provider receives.
                string lifeCycle = Enum.GetName(typeof(LifeCyclePhaseDotNet), item);
                foreach (string indicator in Filter)
                {
                    try
                    {
                        // A failure for one indicator and phase, whether thrown or returned, only
                        // drops that pair; the loops go on with the rest.
                        if (GetValue(epd.Value, epdSource, indicator, (int)item, out object value, out string unit, out bool formatReal))
                        {
                            values.Add(new EpdValue(indicator, lifeCycle, value, unit, formatReal));
                        }
                    }
                    catch (Exception ex)
                    {
                        AppLogging.LogException(ex);
                    }
                }
            }
            // The list is cached even when empty; the key cannot already be present because the
            // lookup above missed.
            EPDValueCache.Add(cacheKey, values);
            return values.Count > 0;
        }


        /// <summary>
        /// Key für EPDValueCache
        /// </summary>
        /// <param name="epd"></param>
        /// <param name="source"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private bool CreateKey(CadObjectAttributeMod epd, CadObjectAttributeMod source, out string key)
        {
            // Source value "1" and EPD value "abc" give the key "1::abc"; a null attribute gives
            // no key and so no cache entry.
            key = epd == null || source == null ? null : source.Value + "::" + epd.Value;
            return !string.IsNullOrEmpty(key);
        }
        #endregion
        #region sub classes

        public class EpdValue
        {
            #region Properties
            public string Indicator { get; } = string.Empty;
            public string LifeCycle { get; } = string.Empty;
            public object Value { get; }
            public string UnitString { get; } = string.Empty;
            public bool FormatReal { get; }
            #endregion
            #region member

            /// <summary>
            /// For indicator "A" and phase "B" the raw name is "epd::A::B", without a phase it is
            /// "epd::A"; normalization appends a check code whenever it has to replace characters.
            /// </summary>
            public string DataName { get { return (Util.GetNormalizedNeutralName(string.IsNullOrEmpty(LifeCycle) ? "epd::" + Indicator : "epd::" + Indicator + "::" + LifeCycle)); } }
            /// <summary>
            /// The unit name is built from the already normalized DataName, so a check code added
            /// there becomes part of the unit name too.
            /// </summary>
            public string DataNameUnit { get { return Util.GetNormalizedNeutralName((DataName + "::unit")); } }

            public EpdValue(string indicator, string lifeCycle, object value, string unitString, bool formatReal)
            {
                Indicator = indicator;
                LifeCycle = lifeCycle;
                Value = value;
                UnitString = unitString;
                FormatReal = formatReal;
            }
            #endregion
        }

        public class EpdValueList : List<EpdValue>
        {
            #region Properties

            public string DataNameLink { get { return "epd::link"; } }
            public string Link { get; } = string.Empty;
            #endregion
            #region members

            public EpdValueList(string link)
            {
                Link = link;
            }
            #endregion
        }
        #endregion
    }
}
