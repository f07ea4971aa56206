/*
 * Works out the next Colorado withholding reporting period and its filing due date from the period
 * end of the latest filing, for quarterly, monthly or weekly frequencies. SupportsTJ accepts only
 * the exact US-CO Withholding pair, and GetFilingWorkerCalculations then builds one
 * FilingWorkerCalculations. In every branch, the period holding the last filed end is kept only
 * while the payroll viewer reports liability after that end; otherwise the next period is used.
 */
using System;

namespace Syvetix.GALVADOR.DeadlineCalculator.FilingWorkers
{
    class COWithholdingFilingWorker : FilingWorker
    {
        /// <summary>
        /// Uses case-sensitive string equality, so any other jurisdiction or type text, including a
        /// different casing, gets false.
        /// </summary>
        public override bool SupportsTJ(TypeJur tj)
        {
            if (tj.Jurisdiction == "US-CO"
                && tj.Type == "Withholding")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected override FilingWorkerCalculations GetFilingWorkerCalculations(TypeJur tj,
            string frequencyOfPaymentAssociatedWithThisFiling,
            DateTime periodEndDateOfMostRecentFiling,
            DateTime lastCheckDate)
        {
            // MinValue marks that there is no earlier filing, so January 1 of the current local
            // year becomes the base date.
            if (periodEndDateOfMostRecentFiling == DateTime.MinValue)
            {
                periodEndDateOfMostRecentFiling = new DateTime(DateTime.Now.Year, 1, 1);
            }
            EFiling specificEfiling = Main.GetSpecificAtlasFilingInformationFor(tj, frequencyOfPaymentAssociatedWithThisFiling);

            // With no filing information for this jurisdiction and frequency, the method returns
            // null before any date is worked out.
            if (specificEfiling == null)
            {
                return null;
            }

            FilingWorkerCalculations res = new FilingWorkerCalculations();
            res.TJ = new TypeJur(tj.Type, tj.Jurisdiction);


            switch (frequencyOfPaymentAssociatedWithThisFiling)
            {
                case "Quarterly":
                    res.ReportingPeriodStart = DTGetFirstDayOfQuarter(periodEndDateOfMostRecentFiling);
                    // Liability is summed from the day after the last filed end through the end of
                    // its quarter. A last filed end of Feb 15 checks Feb 16 to Mar 31, and a
                    // result of zero or less moves the start to Apr 1.
                    if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction), 
                        periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfQuarter(res.ReportingPeriodStart)) <=0.0M)
                    {
                        res.ReportingPeriodStart = DTGetFirstDayOfNextQuarter(res.ReportingPeriodStart );
                    }
                    res.ReportingPeriodEnd = DTGetLastDayOfQuarter(res.ReportingPeriodStart); ;
                    res.FilingDueDateUTC = DTGetLastDayOfNextMonth(res.ReportingPeriodEnd);
                    res.FilingFrequency = "Quarterly";
                    res.ReportingPeriodName = DTGetQuarterNameWithSuffixAndYear(res.ReportingPeriodEnd);
                    break;
                case "Monthly":
                    // The same test applies per month: a last filed end of Feb 15 keeps February
                    // only if liability exists from Feb 16 onward.
                    res.ReportingPeriodStart = DTGetFirstDayOfMonth(periodEndDateOfMostRecentFiling);
                    if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction), 
                        periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfMonth(res.ReportingPeriodStart)) <= 0.0M)
                    {
                        res.ReportingPeriodStart = DTGetFirstDayOfNextMonth(res.ReportingPeriodStart);
                    }
                    res.ReportingPeriodEnd = DTGetLastDayOfMonth(res.ReportingPeriodStart);
                    res.FilingDueDateUTC = DTGetDayOfNextMonth(res.ReportingPeriodEnd, 15);
                    res.FilingFrequency = "Monthly";
                    res.ReportingPeriodName = "Monthly";
                    break;
                case "Weekly":

                    // Weeks run from a Saturday to the following Friday, and the liability test
                    // from the day after the last filed end to that Friday may move the period one
                    // week ahead.
                    res.ReportingPeriodStart = DTGetPreviousDayOfWeek(periodEndDateOfMostRecentFiling, DayOfWeek.Saturday, false);
                    if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction),
                        periodEndDateOfMostRecentFiling.AddDays(1),
                        DTGetNextDayOfWeek(res.ReportingPeriodStart, DayOfWeek.Friday, false)) <= 0.0M)
                    {
                        res.ReportingPeriodStart = DTGetNextDayOfWeek(res.ReportingPeriodStart, DayOfWeek.Saturday, false);
                    }
                    res.ReportingPeriodEnd = DTGetNextDayOfWeek(res.ReportingPeriodStart, DayOfWeek.Friday, false);

                    // This sum covers the whole calendar month holding the period end, not just
                    // this week, and it picks the month-end base used below.
                    decimal liabilityInTheFollowingMonth = (decimal)payrollViewer
                        .GetPaymentLiability(new TypeJur("Withholding",
                            tj.Jurisdiction), DTGetFirstDayOfMonth(res.ReportingPeriodEnd), DTGetLastDayOfMonth(res.ReportingPeriodEnd));
                    decimal theFollowingFridaysLiability = (decimal)
                        payrollViewer.GetPaymentLiability(
                        new TypeJur("Withholding",
                            tj.Jurisdiction), res.ReportingPeriodStart, res.ReportingPeriodEnd);

                    if (theFollowingFridaysLiability <= 0.0M)
                    {
                        // When the week has no liability, the base is the end of the period's own
                        // month if that month has liability, or the end of the next month if it
                        // has none.
                        var lastDayOfMonthPlusOne = liabilityInTheFollowingMonth <= 0.0M ?
                                        DTGetLastDayOfNextMonth(res.ReportingPeriodEnd) : DTGetLastDayOfMonth(res.ReportingPeriodEnd);
                        // Walks back one day at a time to the last Friday on or before the base,
                        // so a month ending on a Sunday lands two days earlier.
                        while (lastDayOfMonthPlusOne.DayOfWeek != DayOfWeek.Friday)
                        {
                            lastDayOfMonthPlusOne = lastDayOfMonthPlusOne.AddDays(-1);
                        }
                        res.FilingDueDateUTC = lastDayOfMonthPlusOne;
                    }
                    else
                    {
                        // A week with liability is due three banking days after its Friday end.
                        res.FilingDueDateUTC = DTAddBankingDays(res.ReportingPeriodEnd, 3, res.TJ);
                    }
                    res.FilingFrequency = "Weekly";
                    res.ReportingPeriodName = "Weekly";
                    break;
                default:
                    return null;
            }


            return res;

        }
    }
}
