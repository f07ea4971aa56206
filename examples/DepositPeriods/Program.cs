// Example: the caller's part of 008. It splits the first quarter of 2014 into New Jersey's
// weekly and Pennsylvania's semi-weekly deposit periods and prints them.
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR;

namespace Syvetix.Examples
{
    static class Program
    {
        static void Main()
        {
            DateTime start = new DateTime(2014, 1, 1), end = new DateTime(2014, 3, 31);
            Print("Weekly US-NJ", new WeeklySchedule("US-NJ", start, end).Periods);
            Print("Semi-weekly US-PA", new SemiWeeklySchedule("US-PA", start, end).Periods);
        }

        static void Print(string title, List<DatePeriod> periods)
        {
            Console.WriteLine(title + ", 1st quarter 2014: " + periods.Count + " periods");
            foreach (DatePeriod p in periods)
                Console.WriteLine("  " + p.Start.ToString("ddd yyyy-MM-dd HH:mm:ss") + " to " + p.End.ToString("ddd yyyy-MM-dd HH:mm:ss"));
        }
    }
}
