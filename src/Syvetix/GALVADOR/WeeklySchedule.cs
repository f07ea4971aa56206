/*
 * Splits a reporting range into weekly periods that each end the day before the jurisdiction's
 * start weekday. The constructor builds the first period from the range start, then loops,
 * starting each period the day after the previous one ends, until a period ends past the range
 * end. That last period is then cut back to the final second of the range end's day. Only one
 * jurisdiction code is mapped, and any other makes the constructor throw.
 */
using System;
using System.Collections.Generic;

namespace Syvetix.GALVADOR
{
    public class WeeklySchedule
    {
        private DayOfWeek startDayOfWeek;

        public List<DatePeriod> Periods { get; set; }

        public WeeklySchedule(string jurisdiction, DateTime reportingPeriodStartDate, DateTime reportingPeriodEndDate)
        {
            this.startDayOfWeek = GetWeeklyStartDayForJurisdiction(jurisdiction);

            Periods = new List<DatePeriod>();
            DatePeriod period = new DatePeriod();
            period.Start = reportingPeriodStartDate.Date;
            // A start on Sunday itself moves on to the next Sunday, so that first period runs
            // Sunday through Saturday 23:59:59, a full week.
            period.End = ScheduleDateUtils.GetNextDayOfWeek(reportingPeriodStartDate, this.startDayOfWeek, getLastSecondOfDay: true).AddDays(-1);
            Periods.Add(period);

            DatePeriod newPeriod;
            DateTime lastDayOfPrevPeriod = period.End;
            do
            {
                newPeriod = new DatePeriod();
                newPeriod.Start = lastDayOfPrevPeriod.AddDays(1).Date;
                newPeriod.End = ScheduleDateUtils.GetNextDayOfWeek(newPeriod.Start, this.startDayOfWeek, getLastSecondOfDay: true).AddDays(-1);
                Periods.Add(newPeriod);

                lastDayOfPrevPeriod = newPeriod.End;
            } while (newPeriod.End <= reportingPeriodEndDate);

            newPeriod.End = ScheduleDateUtils.GetLastSecondOfDay(reportingPeriodEndDate);
        }

        private DayOfWeek GetWeeklyStartDayForJurisdiction(string jurisdiction)
        {
            switch (jurisdiction)
            {
                case "US-NJ":
                    return DayOfWeek.Sunday;
                default:
                    throw new Exception("Error getting semi-weekly start and end dates for " + jurisdiction + ".  Jurisdiction has not yet been defined");
            }
        }
    }
}
