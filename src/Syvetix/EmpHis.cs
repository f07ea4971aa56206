using System;
using Syvetix.GSUtils;

namespace Syvetix {
    /// <summary>
    /// Hours, weeks and 12th-of-month attendance for one employee in one state over the reporting
    /// quarter.
    /// </summary>
    public class EmpHis {
        public static DateTime repdate; //Ending date of the quarter we are reporting for
        public static DateTime firstofqtr; // Beginning date of the quarter
        /// <summary>
        /// Stay at MaxValue until SetDates runs, so no pay period can cover them before then.
        /// </summary>
        private static DateTime first12th = DateTime.MaxValue;
        private static DateTime second12th = DateTime.MaxValue;
        private static DateTime third12th = DateTime.MaxValue;
        private bool w1, w3, w2;
        public string empid;
        public string state;
        public double tothours; //Total hours this quarter
        private bool[] weeks = new bool[13]; //Will be used to determin the number of 7-day periods worked in this quarter

        //Sets the reporting date
        //Need to make sure this is ran first prior to anything else
        public static void SetDates(DateTime reportingdate) {
            repdate = reportingdate;
            // Reporting date is expected to fall in the last month of the quarter; e.g. a March 31
            // date gives a quarter start of January 1.
            firstofqtr = new DateTime(reportingdate.Year, reportingdate.AddMonths(-2).Month, 1);

            first12th = new DateTime(reportingdate.Year, reportingdate.AddMonths(-2).Month, 12);
            second12th = new DateTime(reportingdate.Year, reportingdate.AddMonths(-1).Month, 12);
            third12th = new DateTime(reportingdate.Year, reportingdate.Month, 12);

            //Make sure the 12th does not fall on a weekend...otherwise must switch it either to friday before the 12th or monday after
            if(first12th.DayOfWeek == DayOfWeek.Saturday) first12th = first12th.AddDays(-1);
            if(first12th.DayOfWeek == DayOfWeek.Sunday) first12th = first12th.AddDays(1);

            if(second12th.DayOfWeek == DayOfWeek.Saturday) second12th = second12th.AddDays(-1);
            if(second12th.DayOfWeek == DayOfWeek.Sunday) second12th = second12th.AddDays(1);

            if(third12th.DayOfWeek == DayOfWeek.Saturday) third12th = third12th.AddDays(-1);
            if(third12th.DayOfWeek == DayOfWeek.Sunday) third12th = third12th.AddDays(1);
        }

        public EmpHis(string empid, string state) {
            this.empid = empid;
            this.state = state;
        }

        public void AddHours(double hours, DateTime begdate, DateTime enddate) {
            // Zero hours or unset dates are ignored.
            if(hours == 0 || begdate == DateTime.MinValue || enddate == DateTime.MinValue) return;
            // Periods wholly outside the quarter add nothing; partly overlapping ones add all
            // their hours.
            if(enddate < firstofqtr) return;
            if(begdate > repdate) return;

            tothours += hours;
            if(first12th <= enddate && first12th >= begdate) w1 = true;
            if(second12th <= enddate && second12th >= begdate) w2 = true;
            if(third12th <= enddate && third12th >= begdate) w3 = true;

            // For PA only hours and the 12th flags are tracked, so GetWeeks returns 0.
            if(state == "PA") return;

            int biggerthan, smallerthan;
            TimeSpan t = begdate - firstofqtr;
            biggerthan = t.Days;
            smallerthan = (enddate - firstofqtr).Days;

            if(biggerthan < 0) biggerthan = 0;
            if(smallerthan < 0) smallerthan = 0;

            // Day offsets become week slots from the quarter start; e.g. a period from day 8 to
            // day 20 gives weeks 1 through 2.
            int startingWeek = biggerthan / 7;
            int finishWeek = (smallerthan + 1) / 7;
            int offset = (smallerthan + 1) % 7;

            if(offset > 0) finishWeek = finishWeek + 1; //There are more weeks left over when we divided by 7..so  we need to count one more week

            //Second we need to mark these weeks as worked on
            try {
                for(int i = startingWeek; i < finishWeek; i++) {
                    // Days past the 13th week are dropped instead of overflowing the array.
                    if(i <= weeks.Length - 1)
                        weeks[i] = true;
                }
            } catch(Exception ex) { ex.ToString(); }
        }

        public int GetWeeks() {
            int weekssofar = 0;

            foreach(bool b in weeks) if(b) weekssofar = weekssofar + 1;
            return weekssofar;
        }

        public bool WorkedOn12th1 {
            get {
                return w1;
            }
        }

        public bool WorkedOn12th3 {
            get {
                return w3;
            }
        }

        public bool WorkedOn12th2 {
            get {
                return w2;
            }
        }
    }
}
