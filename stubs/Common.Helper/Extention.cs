// Stand-in for the Common.Helper library's conversion extensions (not served by any registry):
// only the members that AutomaticCashManager calls.
using System;
using System.Globalization;

namespace Common.Helper.Extention
{
    public static class Extention
    {
        /// <summary>
        /// Rounded to the nearest whole number.
        /// </summary>
        public static int ToInt(this double value)
        {
            return (int)Math.Round(value);
        }

        /// <summary>
        /// Null when the text is not a whole number in the invariant culture.
        /// </summary>
        public static int? ToIntOrNull(this string value)
        {
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int result) ? result : null;
        }

        /// <summary>
        /// Null when the text is not a number in the invariant culture.
        /// </summary>
        public static double? ToDoubleOrNull(this string value)
        {
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double result) ? result : null;
        }
    }
}
