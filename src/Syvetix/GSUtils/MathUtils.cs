using System;
using System.Globalization;

namespace Syvetix.GSUtils
{
    public static class MathUtils
    {
        /// <summary>
        /// Reads a date written by the payroll export (any culture-neutral or local form);
        /// DateTime.MinValue and false when it is not one.
        /// </summary>
        public static bool TryDate(string text, out DateTime date)
        {
            if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(text, out date))
                return true;
            date = DateTime.MinValue;
            return false;
        }

        /// <summary>
        /// Reads an amount (currency signs, thousands separators and parentheses allowed); 0 and false when it is none.
        /// </summary>
        public static bool TryDecimal(string text, out decimal value)
        {
            return decimal.TryParse(text, NumberStyles.Currency, CultureInfo.InvariantCulture, out value)
                || decimal.TryParse(text, NumberStyles.Currency, CultureInfo.CurrentCulture, out value);
        }

        public static bool TryInt(string text, out int value)
        {
            return int.TryParse(text, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value);
        }
    }
}
