/*
 * Attribute names used as keys when asking an EPD for a value. The first group matches the
 * indicator abbreviations that the parser takes from the brackets at the end of an indicator
 * description, and the second names plain attributes. EPD.GetEPDInfo answers name, category, uuid,
 * version and reference-year from its own properties, and looks the others up in Infos and then in
 * its indicator table.
 */
namespace CutilDotNet.Sustainability
{
    /// <summary>
    /// Names of the EPD attributes as passed to EPDDataProvider.GetEPDInfo. A field named like an
    /// EPDIndicatorDotNet member holds that indicator's abbreviation (EN 15804).
    /// </summary>
    public static class EPDDefinesDotNet
    {
        /// <summary>
        /// EPD.Indicators compares keys with OrdinalIgnoreCase, so "gwp-total" also finds this
        /// entry; a value exists only if the data set's description ends in this bracketed text.
        /// </summary>
        public const string gwpTotal = "GWP-total";
        public const string gwpBiogenic = "GWP-biogenic";
        public const string gwpFossil = "GWP-fossil";
        public const string gwpLuluc = "GWP-luluc";
        public const string odp = "ODP";
        public const string pocp = "POCP";
        public const string ap = "AP";
        public const string epTerrestrial = "EP-terrestrial";
        public const string epFreshwater = "EP-freshwater";
        public const string epMarine = "EP-marine";
        public const string wdp = "WDP";
        public const string adpe = "ADPE";
        public const string adpf = "ADPF";
        public const string pere = "PERE";
        public const string perm = "PERM";
        public const string pert = "PERT";
        public const string penre = "PENRE";
        public const string penrm = "PENRM";
        public const string penrt = "PENRT";
        public const string sm = "SM";
        public const string rsf = "RSF";
        public const string nrsf = "NRSF";
        public const string fw = "FW";
        public const string hwd = "HWD";
        public const string nhwd = "NHWD";
        public const string rwd = "RWD";
        public const string cru = "CRU";
        public const string mfr = "MFR";
        public const string mer = "MER";
        public const string eee = "EEE";
        public const string eet = "EET";
        /// <summary>
        /// Not an indicator. The parser stores it in Infos from the first material property of the
        /// reference flow whose name contains "density".
        /// </summary>
        public const string GrossDensity = "gross-density";

        /// <summary>
        /// EPD.IsLoaded treats name, category, uuid and version as readable without the full JSON.
        /// Name yields the German or English name by program language.
        /// </summary>
        public const string Name = "name";
        public const string Category = "category";
        /// <summary>
        /// Owner, type, valid-until and last-update exist only after full parsing; last-update is
        /// written as yyyy-MM-dd.
        /// </summary>
        public const string Owner = "owner";
        public const string Type = "type";
        public const string LastUpdate = "last-update";
        public const string ValidUntil = "valid-until";
        public const string ReferenceYear = "reference-year";
        public const string Uuid = "uuid";
        public const string Version = "version";
    }
}
