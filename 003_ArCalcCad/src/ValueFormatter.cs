using System;
using CutilDotNet.Helper;

namespace ArCalcCad
{
    /// <summary>
    /// Formatierung von double (CAD) Zahlen
    /// </summary>
    public class ValueFormatter
    {
        public static int DecimalPlacesFormula { get; private set; }
        public static int DecimalPlacesArea    { get; private set; }
        public static int DecimalPlacesVolume  { get; private set; }
        public static int DecimalPlacesAngle   { get; private set; }
        /// <summary>
        /// Genutzt, falls kein <see cref="CadValueKindTypeMod"/> verheanden ist.
        /// </summary>
        public static int DecimalPlacesFallBack { get { return 3; } }

        /// <summary>
        /// Initialisiert alle Formatierungen - einmalig zu Beginn.
        /// </summary>
        internal static void Init()
        {
            DecimalPlacesFormula = (int)CadOptionBroker.Options.Get(6, 3d);
            DecimalPlacesArea    = (int)CadOptionBroker.Options.Get(7, 2d);
            // Volume reads the same option key as area on purpose, so both always share one
            // precision.
            DecimalPlacesVolume  = (int)CadOptionBroker.Options.Get(7, 2d); // Wie Fläche
            DecimalPlacesAngle   = (int)CadOptionBroker.Options.Get(5, 1d);
            // The clamp limit comes from the calculation DLL, so Init needs that DLL to be
            // loadable.
            int maxDoubleDigit = Util.GetCallArCalc2Dll.GetDoubleDigits();
            // Each option is clamped after it is read: a negative value falls back to the fixed
            // default and a value above the DLL maximum is cut down to it.
            DecimalPlacesFormula = CheckPrecision(DecimalPlacesFormula, 3, maxDoubleDigit);
            DecimalPlacesArea    = CheckPrecision(DecimalPlacesArea   , 2, maxDoubleDigit);
            DecimalPlacesVolume  = CheckPrecision(DecimalPlacesVolume , 2, maxDoubleDigit);
            DecimalPlacesAngle   = CheckPrecision(DecimalPlacesAngle  , 1, maxDoubleDigit);
        }
        private static int CheckPrecision(int precision, int defaultPrecision, int maxPrecision)
        {
            // Zero is a valid precision and is kept as it is.
            if (precision < 0)
            {
                return defaultPrecision;
            }
            else if (precision > maxPrecision)
            {
                return maxPrecision;
            }
            return precision;
        }

        /// <summary>
        /// Zahl als Formatierten String gemäß definierter Anzeige-Deziamlstellen.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="decimalPlaces"></param>
        /// <returns></returns>
        public static string Format(double value, int decimalPlaces)
        {
            return StringHelper.DoubleToString(value, 0, decimalPlaces);
        }
        /// <summary>
        /// Zahl als Formatierten String mit Einheiten-Text gemäß dem Typ.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="valueKindType"></param>
        /// <returns></returns>
        public static string Format(double value, CadValueKindTypeMod valueKindType)
        {
            // With no value kind, the fallback precision of 3 is used and no unit text is added.
            return valueKindType == null ? Format(value, DecimalPlacesFallBack) : Format(value, valueKindType.DecimalPlaces) + " " + valueKindType.UnitString;
        }
        /// <summary>
        /// Zahl als Formatierten String mit Einheiten-Text bzw. mitkonfigurierten Dezimalstellen
        /// <remarks>
        /// Dient zur Anzeige von z.B. DrP in [W/mK], aber mit genauer Konfiguration ([Opt] 3) benötigt wird.
        /// </remarks>
        /// </summary>
        /// <param name="value"></param>
        /// <param name="valueKindType"></param>
        /// <param name="decimalPlaces"></param>
        /// <returns></returns>
        public static string Format(double value, CadValueKindTypeMod valueKindType, int decimalPlaces)
        {
            // The caller's decimal places take priority over the kind's own setting; only the unit
            // text comes from the kind.
            return valueKindType == null ? Format(value, decimalPlaces) : Format(value, decimalPlaces) + " " + valueKindType.UnitString;
        }
    }
}
