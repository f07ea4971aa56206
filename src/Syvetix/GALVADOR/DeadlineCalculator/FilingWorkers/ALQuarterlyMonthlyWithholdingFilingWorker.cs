/*
 * Works out the next withholding return for one Alabama city that can file either quarterly or
 * monthly, with the payment frequency choosing the period length. Both branches use the same
 * steps. The period holding the last filed end date is the candidate, and it is moved forward one
 * period when payroll shows no liability after that date. A 20th-of-next-month due date then
 * replaces the month-end default. A missing Atlas record or any other frequency returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.GALVADOR.DeadlineCalculator.FilingWorkers
{
    class ALQuarterlyMonthlyWithholdingFilingWorker : FilingWorker
    {
        List<string> supportedJurs = new List<string>() { "US-AL-BirminghamCity" };
        /// <summary>
        /// Every supported jurisdiction is also listed here, so the 20th-of-month due date applies
        /// on both the quarterly and the monthly path.
        /// </summary>
        List<string> dueOnthe20th = new List<string>() { "US-AL-BirminghamCity"};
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
            // Without a prior filing, the search begins at January 1 of the current year,
            // whichever frequency is used.
            if (periodEndDateOfMostRecentFiling == DateTime.MinValue)
                periodEndDateOfMostRecentFiling = new DateTime(DateTime.Now.Year, 1, 1);

            EFiling atlasFiling = Main.GetSpecificAtlasFilingInformationFor(tj, frequencyOfPaymentAssociatedWithThisFiling);

            if (atlasFiling == null)
                return null;

            FilingWorkerCalculations calcs = new FilingWorkerCalculations();
            calcs.TJ = new TypeJur(tj.Type, tj.Jurisdiction);

           // Matching is exact and case-sensitive. A null or differently spelled frequency falls
           // to default and yields null, so no deadline is produced.
           switch(frequencyOfPaymentAssociatedWithThisFiling)
            {
                case "Quarterly":
                {
                    calcs.ReportingPeriodStart = DTGetFirstDayOfQuarter(periodEndDateOfMostRecentFiling);
                    // The window runs from the day after the last filed end through the candidate
                    // quarter's end. A total of zero or less moves the start to the next quarter,
                    // so a quarter with no reported liability is skipped.
                    if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction), periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfQuarter(calcs.ReportingPeriodStart)) <= 0)
                        calcs.ReportingPeriodStart = DTGetFirstDayOfNextQuarter(calcs.ReportingPeriodStart);
                    calcs.ReportingPeriodEnd = DTGetLastDayOfQuarter(calcs.ReportingPeriodStart);
                    calcs.FilingDueDateUTC = DTGetLastDayOfNextMonth(calcs.ReportingPeriodEnd);

                    if (dueOnthe20th.Contains(tj.Jurisdiction))
                    {
                        calcs.ReportingPeriodEnd = DTGetLastDayOfQuarter(calcs.ReportingPeriodStart);
                        // Example: a third quarter ending September 30 is due October 20 instead
                        // of October 31.
                        calcs.FilingDueDateUTC = DTGetDayOfNextMonth(calcs.ReportingPeriodEnd, 20);
                    }

                    calcs.FilingFrequency = "Quarterly";
                    calcs.ReportingPeriodName = DTGetQuarterNameWithSuffixAndYear(calcs.ReportingPeriodEnd);
                    break;
                }

                case "Monthly":
                {
                    calcs.ReportingPeriodStart = DTGetFirstDayOfMonth(periodEndDateOfMostRecentFiling);
                    // Same test as the quarterly path, but the window stops at the candidate
                    // month's end and an empty result advances by one month.
                    if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction), periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfMonth(calcs.ReportingPeriodStart)) <= 0)
                        calcs.ReportingPeriodStart = DTGetFirstDayOfNextMonth(calcs.ReportingPeriodStart);
                    calcs.ReportingPeriodEnd = DTGetLastDayOfMonth(calcs.ReportingPeriodStart);
                    calcs.FilingDueDateUTC = DTGetLastDayOfNextMonth(calcs.ReportingPeriodEnd);

                    if (dueOnthe20th.Contains(tj.Jurisdiction))
                    {
                        calcs.ReportingPeriodEnd = DTGetLastDayOfMonth(calcs.ReportingPeriodStart);
                        // Example: a month ending May 31 is due June 20 instead of June 30.
                        calcs.FilingDueDateUTC = DTGetDayOfNextMonth(calcs.ReportingPeriodEnd, 20);
                    }

                    calcs.FilingFrequency = "Monthly";
                    // Monthly periods get the fixed name "Monthly", not a month-specific label.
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
