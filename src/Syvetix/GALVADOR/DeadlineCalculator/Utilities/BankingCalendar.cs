using System;

namespace Syvetix.GALVADOR.DeadlineCalculator.Utilities
{
    /// <summary>
    /// Banking days: no weekends and none of the holidays listed for the type and jurisdiction.
    /// </summary>
    public static class BankingCalendar
    {
        public static bool IsBankingDay(DateTime date, TypeJur tj)
        {
            return date.DayOfWeek != DayOfWeek.Saturday && date.DayOfWeek != DayOfWeek.Sunday
                && !Main.GetHolidaysFor(tj).Contains(date.Date);
        }
    }
}
