/*
 * Works out the next quarterly withholding return for one Michigan city.
 * GetFilingWorkerCalculations returns null when Atlas has no record or the frequency is anything
 * but exactly "Quarterly". The quarter holding the last filed end date is kept when payroll shows
 * liability after that date; otherwise the next quarter is used. The return is due on the last day
 * of the following month.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.GALVADOR.DeadlineCalculator.FilingWorkers
{
    class MIQuarterlyEOMWithholdingFilingWorker : FilingWorker
    {
        /// <summary>
        /// Jurisdictions are matched by exact string comparison.
        /// </summary>
        List<string> supportedJurs = new List<string>() { "US-MI-PortHuron" };
 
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
            // Without a prior filing, January 1 of the current year seeds the search, so the first
            // quarter is checked first.
            if (periodEndDateOfMostRecentFiling == DateTime.MinValue)
                periodEndDateOfMostRecentFiling = new DateTime(DateTime.Now.Year, 1, 1);

            EFiling atlasFiling = Main.GetSpecificAtlasFilingInformationFor(tj, frequencyOfPaymentAssociatedWithThisFiling);

            if (atlasFiling == null)
                return null;

            FilingWorkerCalculations calcs = new FilingWorkerCalculations();
            calcs.TJ = new TypeJur(tj.Type, tj.Jurisdiction);
           // Only the "Quarterly" case exists, so a monthly payment frequency produces no deadline
           // from this worker.
           switch(frequencyOfPaymentAssociatedWithThisFiling)
            {
                case "Quarterly":
                {
                    calcs.ReportingPeriodStart = DTGetFirstDayOfQuarter(periodEndDateOfMostRecentFiling);
                
                    // Example: a last end of February 10 gives the quarter January 1 to March 31
                    // and a window of February 11 to March 31. With no liability there, the second
                    // quarter is used.
                    if (payrollViewer.GetPaymentLiability(new TypeJur("Withholding", tj.Jurisdiction), periodEndDateOfMostRecentFiling.AddDays(1), DTGetLastDayOfQuarter(calcs.ReportingPeriodStart)) <= 0)
                        calcs.ReportingPeriodStart = DTGetFirstDayOfNextQuarter(calcs.ReportingPeriodStart);
                    calcs.ReportingPeriodEnd = DTGetLastDayOfQuarter(calcs.ReportingPeriodStart);
                    // A quarter ending March 31 is due April 30.
                    calcs.FilingDueDateUTC = DTGetLastDayOfNextMonth(calcs.ReportingPeriodEnd);

                    calcs.FilingFrequency = "Quarterly";
                    // The period name is the fixed text "Quarterly", not a per-quarter label.
                    calcs.ReportingPeriodName = "Quarterly";

                    break;
                }

                    default: return null;
            }
            return calcs;
        }
    }
}
