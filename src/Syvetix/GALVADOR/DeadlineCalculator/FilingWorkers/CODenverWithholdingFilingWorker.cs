/*
 * Works out the next Denver withholding return, quarterly or monthly depending on the payment
 * frequency passed in. GetFilingWorkerCalculations returns null unless Atlas knows the filing and
 * the frequency is exactly "Quarterly" or "Monthly". In each branch, the period holding the last
 * filed end date is advanced one period when payroll shows no liability after that date. The
 * return is due on the last day of the month after the period ends.
 */
using System;

namespace Syvetix.GALVADOR.DeadlineCalculator.FilingWorkers
{
    class CODenverWithholdingFilingWorker : FilingWorker
    {

        public override bool SupportsTJ(TypeJur tj)
        {
            // True only when the given pair equals a newly built Withholding/US-CO-Denver pair
            // under TypeJur's == operator.
            return tj == new TypeJur("Withholding", "US-CO-Denver");
        }

        protected override FilingWorkerCalculations GetFilingWorkerCalculations(TypeJur tj, string frequencyOfPaymentAssociatedWithThisFiling, DateTime periodEndDateOfMostRecentFiling, DateTime lastCheckDate)
        {
            // Without a prior filing, January 1 of the current year seeds the search, so January
            // or the first quarter is checked first.
            if (periodEndDateOfMostRecentFiling == DateTime.MinValue)
                periodEndDateOfMostRecentFiling = new DateTime(DateTime.Now.Year, 1, 1);

            EFiling atlasFiling = Main.GetSpecificAtlasFilingInformationFor(tj, frequencyOfPaymentAssociatedWithThisFiling);

            if (atlasFiling == null)
                return null;


            FilingWorkerCalculations calcs = new FilingWorkerCalculations();
            calcs.TJ = new TypeJur(tj.Type, tj.Jurisdiction);
            // Any other frequency value, including null, reaches default and returns null.
            switch (frequencyOfPaymentAssociatedWithThisFiling)
            {
                case "Quarterly":
                {
                    calcs.ReportingPeriodStart = DTGetFirstDayOfQuarter(periodEndDateOfMostRecentFiling);
                    // The liability window runs from the day after the last filed end to the
                    // candidate quarter's end. If the last end was that quarter's final day, the
                    // window starts after it ends.
                    if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction), periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfQuarter(calcs.ReportingPeriodStart)) <= 0)
                        calcs.ReportingPeriodStart = DTGetFirstDayOfNextQuarter(calcs.ReportingPeriodStart);
                    calcs.ReportingPeriodEnd = DTGetLastDayOfQuarter(calcs.ReportingPeriodStart);
                    // Example: a fourth quarter ending December 31 is due January 31 of the next
                    // year.
                    calcs.FilingDueDateUTC = DTGetLastDayOfNextMonth(calcs.ReportingPeriodEnd);

                    calcs.FilingFrequency = "Quarterly";
                    calcs.ReportingPeriodName = DTGetQuarterNameWithSuffixAndYear(calcs.ReportingPeriodEnd);
                    break;
                }

                case "Monthly":
                {
                    calcs.ReportingPeriodStart = DTGetFirstDayOfMonth(periodEndDateOfMostRecentFiling);
                    // Monthly uses the same rule at month granularity, stepping forward one month
                    // when the window shows no liability.
                    if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction), periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfMonth(calcs.ReportingPeriodStart)) <= 0)
                        calcs.ReportingPeriodStart = DTGetFirstDayOfNextMonth(calcs.ReportingPeriodStart);
                    calcs.ReportingPeriodEnd = DTGetLastDayOfMonth(calcs.ReportingPeriodStart);
                    // A January period is due on the last day of February, which is 28 or 29
                    // depending on the year.
                    calcs.FilingDueDateUTC = DTGetLastDayOfNextMonth(calcs.ReportingPeriodEnd);

                    calcs.FilingFrequency = "Monthly";
                    calcs.ReportingPeriodName = "Monthly";
                    break;
                }

                default:
                    return null;
            }


            

  

            return calcs;
        }
    }
}
