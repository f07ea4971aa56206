/*
 * Finds the next date that falls on a given weekday and returns it either at midnight or at
 * 23:59:59 that day.
 */
using System;

namespace Syvetix.GALVADOR
{
    public static class ScheduleDateUtils
    {
        public static DateTime GetNextDayOfWeek(DateTime input, DayOfWeek dayToGet, bool tryGetToday = false, bool getLastSecondOfDay = false)
        {
            DateTime newVal = input;
            // Without tryGetToday the input day itself is skipped, so a Wednesday input asking for
            // Wednesday yields the Wednesday a week later.
            if (!tryGetToday)
            {
                newVal = input.AddDays(1);
            }
            while (newVal.DayOfWeek != dayToGet)
            {
                newVal = newVal.AddDays(1);
            }

            if (getLastSecondOfDay)
            {
                return GetLastSecondOfDay(newVal);
            }
            return newVal.Date;
        }

        public static DateTime GetLastSecondOfDay(DateTime input)
        {
            // Drops the input's time of day and any fraction of a second.
            return new DateTime(input.Year, input.Month, input.Day, 23, 59, 59);
        }
    }
}
