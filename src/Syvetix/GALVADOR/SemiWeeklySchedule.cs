using System;
using System.Collections.Generic;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Splits a reporting period into deposit periods that alternate between two start weekdays;
    /// each period ends the second before the next start day.
    /// </summary>
    public class SemiWeeklySchedule
    {
        private DayOfWeek startDayOfWeek1;
        private DayOfWeek startDayOfWeek2;

        public List<DatePeriod> Periods { get; set; }

        public SemiWeeklySchedule(string jurisdiction, DateTime reportingPeriodStartDate, DateTime reportingPeriodEndDate)
        {
            GetSemiWeeklyStartDaysForState(jurisdiction, out this.startDayOfWeek1, out this.startDayOfWeek2);

            Periods = new List<DatePeriod>();
            DatePeriod period = new DatePeriod();
            period.Start = reportingPeriodStartDate.Date;
            // tryGetToday lets a start date that already falls on a start day close the first
            // period the day before.
            period.End = ScheduleDateUtils.GetNextDayOfWeek(reportingPeriodStartDate, this.startDayOfWeek1, tryGetToday: true, getLastSecondOfDay: true).AddDays(-1);

            DayOfWeek lastWeekDayStart = this.startDayOfWeek2; //This driller is to handle the case where the reporting period start date has the same day of week as one of the semiweekly start days
            var secondYearStartDayDate = ScheduleDateUtils.GetNextDayOfWeek(reportingPeriodStartDate, this.startDayOfWeek2, tryGetToday: true, getLastSecondOfDay: true);
            var secondYearEndDate = secondYearStartDayDate.AddDays(-1);
            // When the second start day comes first, the first period ends there instead, and the
            // alternation begins from the first start day.
            if(secondYearEndDate < period.End && secondYearEndDate > period.Start)
            {
                period.End = secondYearEndDate;
                lastWeekDayStart = this.startDayOfWeek1;
            }

            // A start on the first start day has no days before it: no first period then.
            if (period.End > period.Start)
            {
                Periods.Add(period);
            }

            DatePeriod newPeriod;
            DateTime lastDayOfPrevPeriod = period.End;
            do
            {
                newPeriod = new DatePeriod();
                // Next period begins at midnight of the day after the previous end, since every
                // End is 23:59:59.
                newPeriod.Start = lastDayOfPrevPeriod.AddDays(1).Date;
                newPeriod.End = ScheduleDateUtils.GetNextDayOfWeek(newPeriod.Start, lastWeekDayStart, getLastSecondOfDay: true).AddDays(-1);
                Periods.Add(newPeriod);

                lastDayOfPrevPeriod = newPeriod.End;
                lastWeekDayStart = lastWeekDayStart == this.startDayOfWeek1 ? this.startDayOfWeek2 : this.startDayOfWeek1;
            } while (newPeriod.End <= reportingPeriodEndDate);

            // Truncates the overshooting last period to the final second of the reporting end
            // date.
            newPeriod.End = ScheduleDateUtils.GetLastSecondOfDay(reportingPeriodEndDate);
        }

        /// <summary>
        /// Unknown jurisdictions throw rather than fall back to a default pair of weekdays.
        /// </summary>
        private void GetSemiWeeklyStartDaysForState(string jurisdiction, out DayOfWeek startDayOfWeek1, out DayOfWeek startDayOfWeek2)
        {
            switch (jurisdiction)
            {
                case "US-PA":
                    startDayOfWeek1 = DayOfWeek.Wednesday;
                    startDayOfWeek2 = DayOfWeek.Saturday;
                    return;
                default:
                    throw new Exception("Error getting semi-weekly start and end dates for " + jurisdiction + ".  Jurisdiction has not yet been defined");
            }
        }
    }
}
