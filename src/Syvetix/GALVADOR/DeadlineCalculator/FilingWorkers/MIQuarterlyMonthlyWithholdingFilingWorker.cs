/*
 * Works out the next withholding return for a set of Michigan cities that may file monthly or
 * quarterly, with the payment frequency choosing the branch. Both branches take the period holding
 * the last filed end date and move one period forward when payroll shows no liability after that
 * date. The return is due on the last day of the following month. A missing Atlas record, or a
 * frequency other than exactly "Monthly" or "Quarterly", returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.GALVADOR.DeadlineCalculator.FilingWorkers
{
    class MIQuarterlyMonthlyWithholdingFilingWorker : FilingWorker
    {
        /// <summary>
        /// Entries are compared as exact strings against the jurisdiction, so spelling here must
        /// match the jurisdiction codes passed in.
        /// </summary>
        List<string> supportedJurs = new List<string>() { "US-MI-Lansing", "US-MI-Albion", "US-MI-Walker",
            "US-MI-Detriot", "US-MI-Jackson", "US-MI-Pontiac", "US-MI-GrandRapids", "US-MI-Muskegon", "US-MI-BattleCreek" };

        public override bool SupportsTJ(TypeJur tj)
        {
            if (tj.Type != "Withholding")
                return false;

            if (supportedJurs.Contains(tj.Jurisdiction) == false)
                return false;

            return true; 
        }

        protected override FilingWorkerCalculations GetFilingWorkerCalculations(TypeJur tj, string frequencyOfPaymentAssociatedWithThisFiling, DateTime periodEndDateOfMostRecentFiling, DateTime lastCheckDate)
        {
            // Without a prior filing, January 1 of the current year seeds the search.
            if (periodEndDateOfMostRecentFiling == DateTime.MinValue)
                periodEndDateOfMostRecentFiling = new DateTime(DateTime.Now.Year, 1, 1);

            EFiling atlasFiling = Main.GetSpecificAtlasFilingInformationFor(tj, frequencyOfPaymentAssociatedWithThisFiling);

            if (atlasFiling == null)
                return null;

            FilingWorkerCalculations calcs = new FilingWorkerCalculations();
            calcs.TJ = new TypeJur(tj.Type, tj.Jurisdiction);
            // Null or any other frequency text reaches default and returns null.
            switch (frequencyOfPaymentAssociatedWithThisFiling)
            {
                case "Monthly":
                    {
                        calcs.ReportingPeriodStart = DTGetFirstDayOfMonth(periodEndDateOfMostRecentFiling);
                
                        // Example: a last end of April 30 gives the candidate month April 1 to
                        // April 30, and the window May 1 to April 30 begins after it ends. When
                        // that reports nothing, May becomes the period.
                        if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction), periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfMonth(calcs.ReportingPeriodStart)) <= 0)
                            calcs.ReportingPeriodStart = DTGetFirstDayOfNextMonth(calcs.ReportingPeriodStart);
                        calcs.ReportingPeriodEnd = DTGetLastDayOfMonth(calcs.ReportingPeriodStart);
                        // A month ending May 31 is due June 30.
                        calcs.FilingDueDateUTC = DTGetLastDayOfNextMonth(calcs.ReportingPeriodEnd);

                        calcs.FilingFrequency = "Monthly";
                        calcs.ReportingPeriodName = "Monthly";

                        break;
                    }
                case "Quarterly":
                    {
                        calcs.ReportingPeriodStart = DTGetFirstDayOfQuarter(periodEndDateOfMostRecentFiling);

                        // Same rule as the monthly branch, but over the candidate quarter,
                        // advancing one quarter when the window reports nothing.
                        if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction), periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfQuarter(calcs.ReportingPeriodStart)) <= 0)
                            calcs.ReportingPeriodStart = DTGetFirstDayOfNextQuarter(calcs.ReportingPeriodStart);
                        calcs.ReportingPeriodEnd = DTGetLastDayOfQuarter(calcs.ReportingPeriodStart);
                        // The due date is the last day of the month after the quarter, for example
                        // October 31 for a September 30 end.
                        calcs.FilingDueDateUTC = DTGetLastDayOfNextMonth(calcs.ReportingPeriodEnd);

                        calcs.FilingFrequency = "Quarterly";
                        // Both branches use fixed names, "Monthly" or "Quarterly", rather than
                        // period-specific labels.
                        calcs.ReportingPeriodName = "Quarterly";

                        break;
                    }

                    default: return null;
            }
            return calcs;
        }
    }
}
