/*
 * Converts lengths between the unit shown in the input mask and the database format, using one
 * factor read at construction. Mask values are the database values divided by the factor, and
 * database values are mask values times it.
 */
using System.Linq;
using System.Globalization;
using static ArCalcCad.Util;
using ArCalcCost;
using DbInterfaceDotNet;

namespace ArCalcDotNetDll
{
    /// <summary>
    /// converts Values(Bim/Cad) from current UnitFormat in database UnitFormat
    /// </summary>
    public class UnitFactor
    {
        double factor;

        public UnitFactor()
        {
            // The factor is fixed for the lifetime of the instance, so a later unit change needs a
            // new UnitFactor.
            factor = GetCallArCalc2Dll.GetUnitFactor() * 1e-9;     /* Festkomma, Millimeter im Hintergrund */
        }

        public double ConvertToMask(double value)
        {
            return value / factor;
        }

        public string ConvertToMaskAsString(double value)
        {
            return ConvertToMask(value).ToString(CultureInfo.CurrentCulture);
        }

        public double ConvertFromMask(double value)
        {
            return value * factor;
        }

        /// <summary>
        /// A string that fails to parse yields defaultValue without conversion: with default 0,
        /// "abc" gives "0". With a factor of 0.001, "2" gives "0.002".
        /// </summary>
        public string ConvertFromMaskAsString(string value, double defaultValue)
        {
            // NumberStyles.Number accepts group separators in the user's culture, so in a German
            // culture "1.234,5" parses as 1234.5.
            if (!double.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out double doubleValue))
            {
                doubleValue = defaultValue;
            }
            else
            {
                doubleValue = ConvertFromMask(doubleValue);
            }

            // In DB always onvert to this format!
            return doubleValue.ToString(CultureInfo.InvariantCulture);
        }
    }


}
