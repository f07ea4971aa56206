using System;
using System.Linq;
using Syvetix.GALVADOR.DeadlineCalculator.Utilities;

namespace Syvetix.GALVADOR.DeadlineCalculator
{
    /// <summary>
    /// Date arithmetic shared by the payment and filing workers. Every result is a date at
    /// midnight (holidays are matched by exact DateTime equality), except DTGetPreviousWeekDay,
    /// which keeps the time of day it is given.
    /// </summary>
    public abstract class DateGetter
    {
        protected DateTime DTSetDay(DateTime date, int day)
        {
            return new DateTime(date.Year, date.Month, Math.Min(day, DateTime.DaysInMonth(date.Year, date.Month)));
        }

        protected DateTime DTGetDayOfMonth(DateTime date, int day)
        {
            return DTSetDay(date.Date, day);
        }

        protected DateTime DTGetDayOfNextMonth(DateTime date, int day)
        {
            return DTSetDay(DTGetFirstDayOfNextMonth(date), day);
        }

        protected DateTime DTGetFirstDayOfMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        protected DateTime DTGetLastDayOfMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
        }

        protected DateTime DTGetFirstDayOfNextMonth(DateTime date)
        {
            return DTGetFirstDayOfMonth(date).AddMonths(1);
        }

        protected DateTime DTGetLastDayOfNextMonth(DateTime date)
        {
            return DTGetLastDayOfMonth(DTGetFirstDayOfNextMonth(date));
        }

        protected int DTGetQuarter(DateTime date)
        {
            return (date.Month - 1) / 3 + 1;
        }

        protected DateTime DTGetFirstDayOfQuarter(DateTime date)
        {
            return new DateTime(date.Year, (DTGetQuarter(date) - 1) * 3 + 1, 1);
        }

        protected DateTime DTGetLastDayOfQuarter(DateTime date)
        {
            return DTGetFirstDayOfNextQuarter(date).AddDays(-1);
        }

        protected DateTime DTGetFirstDayOfNextQuarter(DateTime date)
        {
            return DTGetFirstDayOfQuarter(date).AddMonths(3);
        }

        /// <summary>
        /// The last day of the first month after the quarter: Apr 30 for the 1st quarter.
        /// </summary>
        protected DateTime DTGetLastDayOfMonthAfterQuarter(DateTime date)
        {
            return DTGetLastDayOfMonth(DTGetFirstDayOfNextQuarter(date));
        }

        /// <summary>
        /// For example "1st Quarter 2014".
        /// </summary>
        protected string DTGetQuarterNameWithSuffixAndYear(DateTime date)
        {
            string[] suffixes = { "1st", "2nd", "3rd", "4th" };
            return suffixes[DTGetQuarter(date) - 1] + " Quarter " + date.Year;
        }

        protected DateTime DTGetFirstDayOfYear(DateTime date)
        {
            return new DateTime(date.Year, 1, 1);
        }

        protected DateTime DTGetLastDayOfYear(DateTime date)
        {
            return new DateTime(date.Year, 12, 31);
        }

        protected DateTime DTGetFirstDayOfNextYear(DateTime date)
        {
            return new DateTime(date.Year + 1, 1, 1);
        }

        /// <summary>
        /// Semi-monthly periods run from the 1st to the 15th and from the 16th to month end.
        /// </summary>
        protected DateTime DTGetFirstDayOfSemiMonthlyPeriod(DateTime date)
        {
            return DTSetDay(date.Date, date.Day < 16 ? 1 : 16);
        }

        protected DateTime DTGetLastDayOfSemiMonthlyPeriod(DateTime date)
        {
            return date.Day < 16 ? DTSetDay(date.Date, 15) : DTGetLastDayOfMonth(date);
        }

        protected DateTime DTGetFirstDayOfNextSemiMonthlyPeriod(DateTime date)
        {
            return DTGetLastDayOfSemiMonthlyPeriod(date).AddDays(1);
        }

        /// <summary>
        /// Semi-annual periods run from January to June and from July to December.
        /// </summary>
        protected DateTime DTGetFirstDayOfSemiAnnualPeriod(DateTime date)
        {
            return new DateTime(date.Year, date.Month < 7 ? 1 : 7, 1);
        }

        protected DateTime DTGetLastDayOfSemiAnnualPeriod(DateTime date)
        {
            return DTGetFirstDayOfNextSemiAnnualPeriod(date).AddDays(-1);
        }

        protected DateTime DTGetFirstDayOfNextSemiAnnualPeriod(DateTime date)
        {
            return DTGetFirstDayOfSemiAnnualPeriod(date).AddMonths(6);
        }

        protected DateTime DTGetNextDayOfWeek(DateTime date, DayOfWeek day, bool includeToday)
        {
            return ScheduleDateUtils.GetNextDayOfWeek(date, day, includeToday);
        }

        protected DateTime DTGetPreviousDayOfWeek(DateTime date, DayOfWeek day, bool includeToday)
        {
            DateTime result = includeToday ? date.Date : date.Date.AddDays(-1);
            while (result.DayOfWeek != day)
                result = result.AddDays(-1);
            return result;
        }

        /// <summary>
        /// The first date from date onwards (or from the next day) whose day of the month is one
        /// of daysOfMonth.
        /// </summary>
        protected DateTime DTGetNextDayInDays(DateTime date, int[] daysOfMonth, bool includeToday)
        {
            DateTime result = includeToday ? date.Date : date.Date.AddDays(1);
            while (!daysOfMonth.Contains(result.Day))
                result = result.AddDays(1);
            return result;
        }

        protected DateTime DTGetPreviousDayInDays(DateTime date, int[] daysOfMonth, bool includeToday)
        {
            DateTime result = includeToday ? date.Date : date.Date.AddDays(-1);
            while (!daysOfMonth.Contains(result.Day))
                result = result.AddDays(-1);
            return result;
        }

        /// <summary>
        /// Moves forward the given number of banking days of the jurisdiction.
        /// </summary>
        protected DateTime DTAddBankingDays(DateTime date, int bankingDays, TypeJur tj)
        {
            DateTime result = date.Date;
            for (int i = 0; i < bankingDays; i++)
            {
                result = result.AddDays(1);
                while (!BankingCalendar.IsBankingDay(result, tj))
                    result = result.AddDays(1);
            }
            return result;
        }

        /// <summary>
        /// The banking day before date, at the same time of day.
        /// </summary>
        protected DateTime DTGetPreviousWeekDay(DateTime date, TypeJur tj)
        {
            DateTime result = date.AddDays(-1);
            while (!BankingCalendar.IsBankingDay(result.Date, tj))
                result = result.AddDays(-1);
            return result;
        }

        /// <summary>
        /// The federal lookback period: the 12 months from July 1 two years before the
        /// transaction's year to July 1 of the year before (half-open).
        /// </summary>
        protected void DTGetFederalLookBack(DateTime date, out DateTime start, out DateTime end)
        {
            start = new DateTime(date.Year - 2, 7, 1);
            end = new DateTime(date.Year - 1, 7, 1);
        }
    }
}
