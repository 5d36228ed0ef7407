/*
 * Maps each numeric EPD indicator to a display unit text and decides which indicators carry
 * numbers. The unit texts are fetched from the translation catalog once, when the static
 * dictionary is initialized on first use of the class, with the German unit text as fallback.
 * GetUnit then only reads that table. IsNumeric does not use the table; it relies on the
 * declaration order of the indicator enum.
 */
using CutilDotNet.Translation;
using System.Collections.Generic;

namespace CutilDotNet.Sustainability
{
    /// <summary>
    /// These are extension methods, so callers write indicator.GetUnit() or indicator.IsNumeric().
    /// Several indicators share one message entry. For example, all four GWP variants return the
    /// same CO2-equivalent text, and the energy indicators such as pere and penrt return the same
    /// MJ text.
    /// </summary>
    public static class EPDIndicatorDotNetExtension
    {
        /// <summary>
        /// Translation messages do not get updatet during runtime so we get the translated unit once and store it in a constant
        /// </summary>
        private static Dictionary<EPDIndicatorDotNet, string> EPDIndicator2Unit = new Dictionary<EPDIndicatorDotNet, string> 
        {   {EPDIndicatorDotNet.gwpTotal, TrtMsg.Get(TrtMsg.Group.CAD, 12600, "kg CO2 Äq.")},
            {EPDIndicatorDotNet.gwpBiogenic, TrtMsg.Get(TrtMsg.Group.CAD, 12600, "kg CO2 Äq.")},
            {EPDIndicatorDotNet.gwpFossil, TrtMsg.Get(TrtMsg.Group.CAD, 12600, "kg CO2 Äq.")},
            {EPDIndicatorDotNet.gwpLuluc, TrtMsg.Get(TrtMsg.Group.CAD, 12600, "kg CO2 Äq.")},
            {EPDIndicatorDotNet.odp, TrtMsg.Get(TrtMsg.Group.CAD, 12601, "kg CFC11-Äq")},
            {EPDIndicatorDotNet.pocp, TrtMsg.Get(TrtMsg.Group.CAD, 12602, "kg NMVOC-Äq")},
            {EPDIndicatorDotNet.ap, TrtMsg.Get(TrtMsg.Group.CAD, 12603, "Mol H+ Äq.")},
            {EPDIndicatorDotNet.epTerrestrial, TrtMsg.Get(TrtMsg.Group.CAD, 12604, "Mol N Äq.")},
            {EPDIndicatorDotNet.epFreshwater, TrtMsg.Get(TrtMsg.Group.CAD, 12605, "kg P Äq.")},
            {EPDIndicatorDotNet.epMarine, TrtMsg.Get(TrtMsg.Group.CAD, 12606, "kg N Äq.")},
            {EPDIndicatorDotNet.wdp, TrtMsg.Get(TrtMsg.Group.CAD, 12607, "m3 Welt-Äq.")},
            {EPDIndicatorDotNet.adpe, TrtMsg.Get(TrtMsg.Group.CAD, 12608, "kg Sb-Äq.")},
            {EPDIndicatorDotNet.adpf, TrtMsg.Get(TrtMsg.Group.CAD, 12598, "MJ")},
            {EPDIndicatorDotNet.pere, TrtMsg.Get(TrtMsg.Group.CAD, 12598, "MJ")},
            {EPDIndicatorDotNet.perm, TrtMsg.Get(TrtMsg.Group.CAD, 12598, "MJ")},
            {EPDIndicatorDotNet.pert, TrtMsg.Get(TrtMsg.Group.CAD, 12598, "MJ")},
            {EPDIndicatorDotNet.penre, TrtMsg.Get(TrtMsg.Group.CAD, 12598, "MJ")},
            {EPDIndicatorDotNet.penrm, TrtMsg.Get(TrtMsg.Group.CAD, 12598, "MJ")},
            {EPDIndicatorDotNet.penrt, TrtMsg.Get(TrtMsg.Group.CAD, 12598, "MJ")},
            {EPDIndicatorDotNet.sm, TrtMsg.Get(TrtMsg.Group.CAD, 12597, "kg")},
            {EPDIndicatorDotNet.rsf, TrtMsg.Get(TrtMsg.Group.CAD, 12598, "MJ")},
            {EPDIndicatorDotNet.nrsf, TrtMsg.Get(TrtMsg.Group.CAD, 12598, "MJ")},
            {EPDIndicatorDotNet.fw, TrtMsg.Get(TrtMsg.Group.CAD, 12599, "m3")},
            {EPDIndicatorDotNet.hwd, TrtMsg.Get(TrtMsg.Group.CAD, 12597, "kg")},
            {EPDIndicatorDotNet.nhwd, TrtMsg.Get(TrtMsg.Group.CAD, 12597, "kg")},
            {EPDIndicatorDotNet.rwd, TrtMsg.Get(TrtMsg.Group.CAD, 12597, "kg")},
            {EPDIndicatorDotNet.cru, TrtMsg.Get(TrtMsg.Group.CAD, 12597, "kg")},
            {EPDIndicatorDotNet.mfr, TrtMsg.Get(TrtMsg.Group.CAD, 12597, "kg")},
            {EPDIndicatorDotNet.mer, TrtMsg.Get(TrtMsg.Group.CAD, 12597, "kg")},
            {EPDIndicatorDotNet.eee, TrtMsg.Get(TrtMsg.Group.CAD, 12598, "MJ")},
            {EPDIndicatorDotNet.eet, TrtMsg.Get(TrtMsg.Group.CAD, 12598, "MJ")},
        };

        /// <summary>
        /// Returns the currently translated unit of the current EPD indicator.
        /// </summary>
        /// <param name="indicator"></param>
        /// <returns></returns>
        public static string GetUnit(this EPDIndicatorDotNet indicator)
        {
            // An indicator without a table entry, such as GrossDensity, gets an empty string
            // instead of a KeyNotFoundException, so callers can append the result unconditionally.
            if (EPDIndicator2Unit.ContainsKey(indicator))
                return EPDIndicator2Unit[indicator];
            return string.Empty;
        }

        /// <summary>
        /// Check if this EPDIndicator is number-formatted
        /// </summary>
        /// <param name="indicator"></param>
        /// <returns></returns>
        public static bool IsNumeric(this EPDIndicatorDotNet indicator)
        {
            // The range test compares the enum's underlying values, so every member declared
            // between gwpTotal and eet counts as numeric. Inserting a new member inside that span,
            // or reordering the enum, changes which indicators qualify.
            if (indicator >= EPDIndicatorDotNet.gwpTotal && indicator <= EPDIndicatorDotNet.eet)
                return true;
            // GrossDensity is numeric but has no unit entry, so it is accepted by its own test.
            // Every other member outside the span is reported as non-numeric.
            if (indicator == EPDIndicatorDotNet.GrossDensity)
                return true;
            return false;
        }
    }
}
