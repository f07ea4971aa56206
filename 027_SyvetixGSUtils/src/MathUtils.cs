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
    }
}
